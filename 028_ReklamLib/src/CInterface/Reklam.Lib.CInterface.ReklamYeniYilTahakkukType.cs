/*
 * Parameter object that every IReklamYeniYilTahakkukSV operation takes and returns. Numeric fields
 * start at 0, both dates start null, strings start empty, and Data and ServisKontrol start as new
 * instances.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;
namespace Reklam.Lib.CInterface
{
    public class ReklamYeniYilTahakkukType
    {
        public ReklamYeniYilTahakkukType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        
        public long BolgeId = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public long SicilId = 0;

        public int TahakkukSekli = 0;

        public Nullable<DateTime> TahakkukTarihi;
        public Nullable<DateTime> VadeTarihi;

        public long ReklamKapsamId = 0;
        public string VergiKodulari = "";
        public string TahakkukKorunsunMu = "";
        public string Kontrol = "";
        /// <summary>
        /// This IslemSonuc is a string, while ReklamSicilBeyanIptalType declares a bool with the
        /// same name, so results cannot be copied directly between the two types.
        /// </summary>
        public string IslemSonuc = "";

        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
