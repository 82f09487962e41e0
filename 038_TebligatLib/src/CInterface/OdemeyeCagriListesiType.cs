/*
 * Has the same members as OdemeEmriListesiType: paired Bsl/Bts numbers and dates, several integer
 * codes, a ServisIstek and a Data set. It has no logic and is marked serializable, so the runtime
 * serializer writes every field, including the hidden fields behind its auto-properties.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class OdemeyeCagriListesiType
    {
        public long BelgeYili
        {
            get;set;
        }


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

        /// <summary>
        /// Both date properties are nullable and never set by the constructor, so they start as
        /// null while the numbers start at zero.
        /// </summary>
        public DateTime? BslBelgeTarihi
        {
            get;set;
        }

        public DateTime? BtsBelgeTarihi
        {
            get;set;
        }
        public int BolumTipi
        {
            get;set;
        }
        public int BeyanTipi
        {
            get;set;
        }

        public int TebligDurumu
        {
            get;set;
        }
        public int IptalDurumu
        {
            get;set;
        }
      




        public DataSet Data
        {
            get;set;
        }
        public ServisIstek ServisKontrol = new ServisIstek();


        /// <summary>
        /// Data has no initializer, so this constructor is what makes it a non-null empty DataSet;
        /// all numeric properties are set to zero.
        /// </summary>
        public OdemeyeCagriListesiType()
        {
            ServisKontrol = new ServisIstek();
           
            BelgeYili = 0;
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            TebligDurumu = 0;
            IptalDurumu = 0;
            BolumTipi = 0;
            BeyanTipi = 0;


            Data = new DataSet();


        }


    }
}
