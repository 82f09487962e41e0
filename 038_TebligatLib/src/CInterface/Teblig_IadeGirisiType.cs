/*
 * Serializable carrier for an entry operation chosen by IslemTipi. It holds a BelgeYili, Bsl and
 * Bts document numbers, registry codes and optional dates, a DataSet, five header records of
 * different types, and an outcome flag with a message. The constructor fills every object member
 * so that none starts null, while the two dates stay null.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class Teblig_IadeGirisiType
    {
        public long BelgeYili { get; set; }
        public long BslBelgeNo { get; set; }
        public long BtsBelgeNo { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public DateTime? BslBelgeTarihi { get; set; }
        public DateTime? BtsBelgeTarihi { get; set; }
        public int IslemTipi { get; set; } //1-2-3-4-5
        public DataSet Data { get; set; }
        /// <summary>
        /// Each of these five properties holds a different header class; ihbarnameBaslik is typed
        /// BvkTebligatIhtarnameBaslikCL, so code that reads it gets that class's members.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikCL beyanaCagriBaslik { get; set; }
        public BvkTebligatIhtarnameBaslikCL ihbarnameBaslik { get; set; }
        public BvkTebligatOdemeyeCagriBaslikCL odemeyeCagriBaslik { get; set; }
        public BvkTebligatOdemeBaslikCL odemeEmriBaslik { get; set; }
        public BvkTebligatHacizBaslikCL hacizBaslik { get; set; }


        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();

        public Teblig_IadeGirisiType()
        {
            ServisKontrol = new ServisIstek();
            BelgeYili = 0;
            BslBelgeNo = 0;
            BtsBelgeNo = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            IslemTipi = 0;         
            Data = new DataSet();
            beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCL();
            ihbarnameBaslik = new BvkTebligatIhtarnameBaslikCL();
            odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCL();
            odemeEmriBaslik = new BvkTebligatOdemeBaslikCL();
            hacizBaslik = new BvkTebligatHacizBaslikCL();
            // IslemSonuc starts false and IslemSonucAciklama starts empty, so an untouched
            // instance shows no success and no message.
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }
}
