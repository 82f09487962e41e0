/*
 * Has the same shape as TopluIptalIhbarnameType: a year, paired Bsl/Bts document and sicil
 * numbers, a state code, a date, a text, a BaslikId, a DataSet and a ServisIstek. Its header and
 * detail objects are BvkTebligatOdemeyeCagriBaslikCL and BvkTebligatOdemeyeCagriDetayCL. It has no
 * logic and is not marked serializable.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System.Data;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class TopluIptalOdemeyeCagriType
    {
        /// <summary>
        /// These are auto-properties with no initializers, so reference members are non-null only
        /// because the constructor assigns them.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long IslemYili { get; set; }


        public long BslBelgeNo
        {
            get;set;
        }

       
        public long BtsBelgeNo
        {
            get;set;
        }
        
        public long BslSicilKodu
        {
            get;set;
        }

      
        public long BtsSicilKodu
        {
            get;set;
        }
        public int TebligDurumu
        {
            get;set;
        }
        public DateTime? BelgeTarihi
        {
            get;set;
        }
        public DataSet Data
        {
            get;set;
        }


        public string IptalAciklamasi
        {
            get; set;
        }
        public long BaslikId
        {
            get;set;
        }

        public BvkTebligatOdemeyeCagriBaslikCL odemeyeCagriBaslik  
        { 
            get; set; }    //Ödemeye Çağrı başlık bilgisi

        public BvkTebligatOdemeyeCagriDetayCL odemeyeCagriDetay
        { 
            get; set; }    //Ödemeye Çağrı detay bilgisi



        /// <summary>
        /// Sets numbers to zero, IptalAciklamasi to an empty string, and creates new ServisKontrol,
        /// Data, odemeyeCagriBaslik and odemeyeCagriDetay objects.
        /// </summary>
        public TopluIptalOdemeyeCagriType()
        {
            ServisKontrol = new ServisIstek();
            IslemYili = 0;
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            TebligDurumu = 0;
            // Starts as default(DateTime), not null, so HasValue is true even though no date was
            // chosen.
            BelgeTarihi = new DateTime();
            Data = new DataSet();
            IptalAciklamasi = "";
            BaslikId = 0;
            odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCL();
            odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCL();
        }
    }
}
