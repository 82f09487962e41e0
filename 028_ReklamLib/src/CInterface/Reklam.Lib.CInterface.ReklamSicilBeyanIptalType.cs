/*
 * Data object for the IReklamSicilBeyanTahakkukIptalSV operations. Id fields start at 0 and
 * TahakkukTarihi starts null, while Sicil, Data and ServisKontrol start as new instances, so they
 * are non-null on a freshly built object.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using System;
using System.Data;
using System.Xml.Serialization;

namespace Reklam.Lib.CInterface
{
    public class ReklamSicilBeyanIptalType
    {
        public ReklamSicilBeyanIptalType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BvkSicilCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();

        }
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long BeyanId = 0;
        public long KapsamReklamId = 0;
        public long TahakkukDetayId = 0;
        /// <summary>
        /// This field has no initializer, so it stays null until a date is set; readers must check
        /// HasValue before using it.
        /// </summary>
        public Nullable<DateTime> TahakkukTarihi;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
