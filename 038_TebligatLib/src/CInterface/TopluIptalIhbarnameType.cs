/*
 * Holds a year, paired Bsl/Bts document and sicil numbers, a state code, a date, a text and a
 * BaslikId. It also carries a DataSet, a ServisIstek, and one BvkTebligatIhtarnameBaslikCL with
 * one BvkTebligatIhtarnameDetayCL. It has no logic and, unlike the list types, is not marked
 * serializable.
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
    public class TopluIptalIhbarnameType
    {
        /// <summary>
        /// Every member is an auto-property without an initializer, so reference members are
        /// non-null only because the constructor assigns them.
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

        public BvkTebligatIhtarnameBaslikCL ihtarnameBaslik  
        { 
            get; set; }    //İhtarname başlık bilgisi

        public BvkTebligatIhtarnameDetayCL ihtarnameDetay
        { 
            get; set; }    //İhtarname detay bilgisi



        /// <summary>
        /// Gives every property a starting value: zero for numbers, an empty string for
        /// IptalAciklamasi, and new objects for ServisKontrol, Data and the header and detail
        /// records.
        /// </summary>
        public TopluIptalIhbarnameType()
        {
            ServisKontrol = new ServisIstek();
            IslemYili = 0; 
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            TebligDurumu = 0;
            // Uses default(DateTime) rather than null, so HasValue is true and the value is the
            // smallest DateTime.
            BelgeTarihi = new DateTime();
            Data = new DataSet();
            IptalAciklamasi = "";
            BaslikId = 0;
            ihtarnameBaslik = new BvkTebligatIhtarnameBaslikCL();
            ihtarnameDetay = new BvkTebligatIhtarnameDetayCL();
           
            




        }
    }
}
