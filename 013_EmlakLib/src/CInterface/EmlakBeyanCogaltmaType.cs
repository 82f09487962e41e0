/*
 * Groups the parameters for copying a property declaration with the copy's results. The caller
 * supplies ids, the two years and four boolean switches. The result flag, the message and the
 * declaration, unit, detail and calculation objects carry the outcome. The constructor creates
 * every object-typed member, so they are non-null unless a caller replaces one. The ids and years
 * stay 0 and the switches stay false until set.
 */
using System;
using System.Collections.Generic;

namespace Emlak.Lib.CInterface
{
    public class EmlakBeyanCogaltmaType
    {
        //dışardan alınacak parametreler
        public long BeyanId { get; set; }
        public long AdresNo { get; set; }
        public long BolgeId { get; set; }
        public long EskliBeyanId { get; set; }
        public Int32 Yili { get; set; }
        public Int32 DegisimYili { get; set; }
        public long MufiyetId { get; set; }
        /// <summary>
        /// All four switches default to false, so any step they enable is off unless the caller
        /// turns it on.
        /// </summary>
        public bool TahakkukHesaplanacakmı { get; set; }
        public bool IlkYilTahakkukVarmi { get; set; }
        public bool HesapYapılacakmi { get; set; }
        public bool CezaTasınacakmı { get; set; }

        /// <summary>
        /// The result starts as false with an empty message, so the operation counts as
        /// unsuccessful until something sets IslemSonuc to true.
        /// </summary>
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }
        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum { get; set; }
        public Emlak.Lib.CLib.BvkBeyanDetayEmlakCL EmlakDetay { get; set; }
        public Emlak.Lib.CLib.BvkBeyanHesapEmlakCL EmlakHesap { get; set; }
        /// <summary>
        /// EmlakHesap and EmlakHesapList are separate, and the single calculation object is not
        /// placed in the list, which starts empty.
        /// </summary>
        public List<Emlak.Lib.CLib.BvkBeyanHesapEmlakCL> EmlakHesapList { get; set; }
       
        public System.Data.DataSet Data { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        /// <summary>
        /// Each new instance gets its own fresh objects, so two instances never share a
        /// declaration, list or DataSet through construction.
        /// </summary>
        public EmlakBeyanCogaltmaType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
            EmlakDetay = new Emlak.Lib.CLib.BvkBeyanDetayEmlakCL();
            EmlakHesap = new Emlak.Lib.CLib.BvkBeyanHesapEmlakCL();
            EmlakHesapList = new List<Emlak.Lib.CLib.BvkBeyanHesapEmlakCL>();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

    }
}
