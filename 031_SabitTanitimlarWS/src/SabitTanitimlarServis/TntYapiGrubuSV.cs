/*
 * Serves structure group records: Islem reads one record by Id or by code, and DataYukle returns
 * the grid data. Both run IstekKontrol first. Islem answers any other command with null, and it
 * does not stamp a log number.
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
    public class TntYapiGrubuSV : ITntYapiGrubuSV
    {
        public SbtYapiGrubuType Islem(string komut, SbtYapiGrubuType pType)
        {
          


            SbtYapiGrubuType res = new SbtYapiGrubuType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            //istekin tipine göre sunulacak veri setleri ayarlanıyor.        
            if (komut == "OKUID")
            {
                res.YapiGrubu = new SbtYapiGrubuCI().OkuId(pType.YapiGrubu.Id);
               
            }
            else if(komut == "OKUKEY")
            {
                res.YapiGrubu = new SbtYapiGrubuCI().OkuKey(pType.YapiGrubu.Kodu);
               
            }
            else
                return null;


            return res;

        }

        //Gride bilgi doldurma
        public SbtYapiGrubuType DataYukle(SbtYapiGrubuType pType)
        {
            string loid = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The log number is set on the request, and then the whole request is passed to
            // SbtYapiGrubuCI.DataYukle. Its result replaces the empty res, so whatever that call
            // returns is sent back as it is.
            pType.LogIslemNo = loid;

            SbtYapiGrubuType res = new SbtYapiGrubuType();

            //UYGULAMA, KLINET ve KULLANICI BILGILERI BILGILERI KONTROL EDILIYOR
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            res = new SbtYapiGrubuCI().DataYukle(pType);
           

            return res;
        }
    }
}
