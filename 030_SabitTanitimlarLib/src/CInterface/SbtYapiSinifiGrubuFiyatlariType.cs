/*
 * Defines the flat price row SbtYapiSinifiGrubuFiyatlariTablo and the exchange object that carries
 * a year, a log number, one SbtYapiSinifiGrubuFiyatlariCL and a list of those rows.
 */
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace SabitTanitimlar.Lib.CInterface
{ 
    /// <summary>
    /// One row joins a YapiSinifi and a YapiGrubu, each by Id, Kodu and Adi, with a decimal Fiyati.
    /// Its string properties default to null and its numbers to zero.
    /// </summary>
    public class SbtYapiSinifiGrubuFiyatlariTablo
    {
        /// <remarks/>
        public long Id { get; set; }

        /// <remarks/>
        public long YapiSinifiId { get; set; }

        /// <remarks/>
        public long YapiSinifiKodu { get; set; }

        /// <remarks/>
        public string YapiSinifiAdi { get; set; }

        /// <remarks/>
        public long YapiGrubuId { get; set; }

        /// <remarks/>
        public long YapiGrubuKodu { get; set; }

        /// <remarks/>
        public string YapiGrubuAdi { get; set; }

        /// <remarks/>
        public decimal Fiyati { get; set; }

    }

    public class SbtYapiSinifiGrubuFiyatlariType
    {
        /// <remarks/>
        public int Yili = 0;

        /// <remarks/>
        public string LogIslemNo = "";

        /// <remarks/>
        public SbtYapiSinifiGrubuFiyatlariCL YapiSinifiGrubuFiyatlari = new SbtYapiSinifiGrubuFiyatlariCL();

        /// <remarks/>
        public List<SbtYapiSinifiGrubuFiyatlariTablo> Tablo = new List<SbtYapiSinifiGrubuFiyatlariTablo>();

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// LogIslemNo is first set to "" by its field initializer and then to "0" here, so a new
        /// instance reports "0". Yili stays 0 until a caller sets it.
        /// </summary>
        public SbtYapiSinifiGrubuFiyatlariType()
        {
            LogIslemNo = "0";
            Yili = 0;
            YapiSinifiGrubuFiyatlari = new SbtYapiSinifiGrubuFiyatlariCL();
            Tablo = new List<SbtYapiSinifiGrubuFiyatlariTablo>();
            ServisKontrol = new ServisIstek();
        }
    }
}
