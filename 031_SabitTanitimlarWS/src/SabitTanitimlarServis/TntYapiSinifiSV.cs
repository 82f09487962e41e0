/*
 * Serves structure class records: Islem reads one record by Id or by code and returns null for any
 * other command. DataYukle stamps a log number and forwards the whole request. Both methods check
 * the request through IstekKontrol before any read.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntYapiSinifiSV : ITntYapiSinifiSV
    {
        public SbtYapiSinifiType Islem(string komut, SbtYapiSinifiType pType)
        {

            SbtYapiSinifiType res = new SbtYapiSinifiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            //istekin tipine göre sunulacak veri setleri ayarlanıyor.        
            if (komut == "OKUID")
            {
                res.YapiSinifi = new SbtYapiSinifiCI().OkuId(pType.YapiSinifi.Id);
                
            }
            else if (komut == "OKUKEY")
            {
                res.YapiSinifi = new SbtYapiSinifiCI().OkuKey(pType.YapiSinifi.Kodu);

            }
            else
                return null;


            return res;

        }

        //Gride bilgi doldurma
        public SbtYapiSinifiType DataYukle(SbtYapiSinifiType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = loid;

            SbtYapiSinifiType res = new SbtYapiSinifiType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            // The object returned by SbtYapiSinifiCI.DataYukle replaces res, so the caller
            // receives exactly what that call builds.
            res = new SbtYapiSinifiCI().DataYukle(pType);


            return res;
        }
    }
}
